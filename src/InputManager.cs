/*
 * Turns mouse clicks or touches into either button presses or player input, once musicBox.timer
 * passes 4. Each frame, Update chooses GetClicks or GetTouches by useTouch. A press over a
 * collider tagged "Button" lowers it by 0.05 and stores it in button. Its later release raises it
 * back and reports its name to guiManager. A press over no collider sends true to playerManager,
 * and a release with no button held sends false.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

	//managers
	public GUIManager guiManager;
	public PlayerManager playerManager;
	public MainMenu mainMenu;
	public LevelManager levelManager;
	public SpriteRenderer overlay;
	public MusicBoxGUI musicBox;

	//layer for clicks and touches
	public LayerMask mask = -1;

	public bool pressed;
	public bool useTouch;
	RaycastHit2D hit;
	Vector3 inputPos;
	Vector3 tempPos;
	Transform button;
	/// <summary>
	/// Id of the touch that pressed the current button; only that finger can drag off or release
	/// it.
	/// </summary>
	int finger;
	
	// Update is called once per frame
	void Update () {
		if(musicBox.timer > 4.0f)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				mainMenu.calledFromBackButton = true;
				guiManager.ShowPause();
				mainMenu.exitMenuActivated(0.3f);
				pressed = true;
			}
			if(useTouch)
			{
				GetTouches();
			}
			else
			{
				GetClicks();
			}
		}
	}
	
	private void GetClicks()
	{
		//get input position
		inputPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		inputPos.z = 0;
		
		//shoot a raycast at the mouse position to find a collider under it
		hit = Physics2D.Raycast(inputPos,new Vector2(0,0),0.1f,mask);
		
		if (Input.GetMouseButtonDown(0))
		{		
			if(hit.collider != null)
			{
				ButtonPressed(hit.transform);
			}
			else
			{
				playerManager.UpdateInput(true);
			}
		}
		else if(Input.GetMouseButton(0))
		{
			// Dragging off a held button releases it and still reports it to guiManager.
			if(hit.collider == null && button)
			{
				ButtonReleased();
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			if(button)
			{
				ButtonReleased();
			}
			else
			{
				playerManager.UpdateInput(false);
			}
		}
	}
	
	private void GetTouches()
	{
		foreach (Touch touch in Input.touches)
		{
			inputPos = Camera.main.ScreenToWorldPoint(touch.position);
			inputPos.z = 0;
			
			if(touch.phase == TouchPhase.Began)
			{		
				hit = Physics2D.Raycast(inputPos,new Vector2(0,0),0.1f,mask);
				if(hit.collider != null)
				{
					// While a button is held, other fingers cannot press another one.
					if(!button)
					{
						finger = touch.fingerId;
						ButtonPressed(hit.transform);
					}
				}
				else
				{
					playerManager.UpdateInput(true);
				}
			}			
			else if(touch.phase == TouchPhase.Moved)
			{
				hit = Physics2D.Raycast(inputPos,new Vector2(0,0),0.1f,mask);
				if(hit.collider == null && button && touch.fingerId == finger)
				{
					ButtonReleased();
				}
			}			
			else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				if(button && touch.fingerId == finger)
				{
					ButtonReleased();
				}
				else
				{
					playerManager.UpdateInput(false);
				}
			}
		}
	}
	
	private void ButtonPressed(Transform b)
	{
		// An untagged collider is ignored, and that press sends no player input either.
		if(b.tag != "Button")
		{
			return;	
		}
		button = b.transform;
		tempPos = button.position;
		tempPos.y -= 0.05f;
		button.position = tempPos;
	}	
	
	private void ButtonReleased()
	{
		tempPos = button.position;
		tempPos.y += 0.05f;
		button.position = tempPos;
		guiManager.ButtonPressed(button.gameObject.name);
		// Clearing button lets the next press pick a new one.
		button = null;
	}
}
