/*
 * Base component that caches its GameObject, Transform, collider, rigidbody, exSprite and
 * exSpriteAnimation in Awake. It then offers 2D position, z rotation and active-state helpers
 * built on those cached fields. A subclass that overrides Awake must call base.Awake before using
 * these members.
 */
using UnityEngine;

public class ExGameObject : MonoBehaviour
{
	
	// Cache components
	[HideInInspector] public GameObject _gameObject;
	[HideInInspector] public Transform _transform;
	[HideInInspector] public Collider _collider;
	[HideInInspector] public Rigidbody _rigidbody;
	[HideInInspector] public exSprite _sprite;
	[HideInInspector] public exSpriteAnimation _animation; 

	/// <summary>
	/// Cache components only once
	/// </summary>
	public virtual void Awake ()
	{
		_gameObject = gameObject;
		_transform = transform;
		_collider  = collider;
		_rigidbody = rigidbody;
		_sprite = _gameObject.GetComponent<exSprite>();
		_animation = _gameObject.GetComponent<exSpriteAnimation>();	
	}
	
	// Change Positions and Rotations
	public Vector2 _position
	{
		// Only x and y change and z is kept, so the object's depth is preserved. Reading the
		// property drops z.
		set{_transform.localPosition = new Vector3(value.x, value.y, _transform.localPosition.z);}
		get{return _transform.localPosition;}
	}
	
	public Vector2 GetPosition()
	{
		return _position;	
	}
	
	public void SetPosition(Vector2 amt)
	{
		_position = amt;	
	}
	
	public float _rotation
	{
		set{_transform.localEulerAngles = new Vector3(_transform.localEulerAngles.x, _transform.localEulerAngles.y, value);}
		get{return _transform.localEulerAngles.z;}
	}
	
	public float GetRotation()
	{
		return _rotation;	
	}
	
	public void SetRotation(float amt)
	{
		_rotation = amt;	
	}
	
	public void SetRotation(Vector2 amt)
	{
		_rotation = Utils.Vector2Angle(amt);	
	}
	
	/// <summary>
	/// Direction (0,1) gives 90 degrees, and with adjustAngle -90 the rotation becomes 0.
	/// </summary>
	public void SetRotation(Vector2 amt, float adjustAngle)
	{
		_rotation = Utils.Vector2Angle(amt) + adjustAngle;
	}
	
	public bool _active
	{
		set{_gameObject.SetActive(value);}
		// Reads activeInHierarchy, so it can still be false after being set true while a parent is
		// inactive.
		get{return _gameObject.activeInHierarchy;}
	}

}
