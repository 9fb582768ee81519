/*
 * Moves the object along x when horizontal is set and along y otherwise, following drags. Start
 * aims the target at _max. Each frame, every moving touch adds its delta times deltaTime times
 * kk_speed to the target, which is then clamped to _min and _max.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour 
{
	private GameObject _target;

	public float _min;
	public float _max;
	private Vector3 _targetVal;
	bool forMobile;
	public bool horizontal;

	public float kk_speed = 2f;
	// Use this for initialization
	void Start () 
	{
		forMobile = true;
		_target = gameObject;
		_targetVal = transform.position;
		if (horizontal)
		{
			_targetVal.x = _max;	
		}
		else
		{
			_targetVal.y = _max;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{

		if(forMobile)
		{
			Touch[] touches = Input.touches;
			foreach(Touch touch in touches)
			{
				if(touch.phase == TouchPhase.Began )
				{}
				if(touch.phase == TouchPhase.Moved)
				{
					if (horizontal)
					{
						_targetVal.x += touch.deltaPosition.x * Time.deltaTime * kk_speed;
					}
					else
					{
						_targetVal.y += touch.deltaPosition.y * Time.deltaTime * kk_speed;
					}
				}
				if(touch.phase == TouchPhase.Ended)
				{}
			}
		}
		else
		{
			if(Input.GetMouseButtonDown(0))
			{
			}

			if(Input.GetMouseButton(0))
			{
				if (horizontal)
				{
					_targetVal.x += Input.GetAxis("Mouse X") * Time.deltaTime * kk_speed;
				}
				else
				{
					_targetVal.y += Input.GetAxis("Mouse Y") * Time.deltaTime * kk_speed;
				}
			}

			if(Input.GetMouseButtonUp(0))
			{
			}
		}

		if (horizontal)
			_targetVal.x = Mathf.Clamp(_targetVal.x, _min, _max);
		else
			_targetVal.y = Mathf.Clamp(_targetVal.y, _min, _max);

		// Closes deltaTime * 4 of the remaining gap each frame, about 0.067 at 60 fps, so the
		// object eases toward the target.
		transform.position = Vector3.Lerp(transform.position, _targetVal, Time.deltaTime * 4f);
	}
}
