/*
 * Lets the player move 2D objects with the pointer, through several parallel sets of handlers
 * meant to be wired to input events. A pointer-down handler casts a zero-length ray at the
 * pointer's world position, finds an active object by the name of the last hit's collider, and
 * reports it to T_Trash and GC_Controller.DragBegin. A drag-begin handler records the pointer
 * position and sets check, and drag handlers then shift the object by each pointer delta. A
 * pointer-up handler sends go and a flag built from check and the object's name to DragEnd, then
 * clears go. Open popups or a save/load in progress block the down and up handlers.
 */
using UnityEngine;

public class DragDropController : MonoBehaviour 
{
	/// <summary>
	/// Fetched in Start; its popup getters gate every pointer-down and pointer-up handler.
	/// </summary>
	private Singleton singleton;
	/// <summary>
	/// Public, so Unity serializes it and it can be set in the Inspector; it receives
	/// DragBegin/DragEnd and reports save/load state.
	/// </summary>
	public GameController GC_Controller;
	/// <summary>
	/// Told the name of the object under the pointer on press, and an empty string on release.
	/// </summary>
	public Trash T_Trash;

	/// <summary>
	/// World position of the pointer at the previous drag step; each drag handler measures its
	/// delta from here and then overwrites it.
	/// </summary>
	private Vector2 mousePos;
	/// <summary>
	/// Object being dragged, or null when nothing is held; set by pointer-down, read by drag and
	/// pointer-up, and cleared by pointer-up.
	/// </summary>
	private GameObject go;
	/// <summary>
	/// Scratch vector reused for the raycast origin and for the object's new position.
	/// </summary>
	private Vector3 pos;
	private RaycastHit2D[] hitArray;
	/// <summary>
	/// Set true or false by the drag-begin variants and read by pointer-up to choose the flag sent
	/// to DragEnd; each pointer-up resets it.
	/// </summary>
	private bool check;

	/// <summary>
	/// Converts the pointer's screen position to world space through Camera.main; with no camera
	/// tagged MainCamera, Camera.main is null and this throws.
	/// </summary>
	private static Vector3 GetMousePos()
	{
		Vector3 pos = new Vector3();
		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		return pos;
	}

	/// <summary>
	/// Same conversion as GetMousePos, as are GetWorldPos, GetPointerPos and GetCursorPos below.
	/// </summary>
	private static Vector3 GetTouchPos()
	{
		Vector3 pos = new Vector3();
		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		return pos;
	}

	private static Vector3 GetWorldPos()
	{
		Vector3 pos = new Vector3();
		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		return pos;
	}

	private static Vector3 GetPointerPos()
	{
		Vector3 pos = new Vector3();
		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		return pos;
	}

	private static Vector3 GetCursorPos()
	{
		Vector3 pos = new Vector3();
		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		return pos;
	}

    // Start is called before the first frame update
    void Start()
    {
		// The handlers dereference singleton, so a pointer event that arrives before Start runs
		// would throw a NullReferenceException.
		singleton = Singleton.instance;
    }

	private void OnDestroy()
	{
		// Drops the references so this component no longer holds the shared objects after it is
		// destroyed.
		singleton = null;
		GC_Controller = null;
		T_Trash = null;
	}

	public void OnPointerDown()
    {
    	// An open popup or a save/load in progress ignores the press and leaves go unchanged.
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		// With a zero direction, RaycastAll reports every collider that overlaps this single
		// point.
		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			// Takes the last hit and looks its object up by name, so GameObject.Find returns the
			// first active object with that name, or null if that object is inactive or absent.
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				// Only a found object is announced; with no hits, go keeps its previous value,
				// which is null after a normal pointer-up.
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnDragBegin()
    {
    	// Marks that this press became a drag, which makes OnPointerUp send false even for a
    	// speech bubble.
    	check = true;
		// Seeds the delta origin; without it, the first OnDrag step would measure from the last
		// position of the previous drag.
		mousePos = (Vector2)GetMousePos();
    }

    public void OnDrag()
    {
		// Nothing is held, so there is nothing to move.
		if( null == go ) return;

		Vector3 currentPos = GetMousePos();
		// Example: mousePos is (1, 2) and the pointer is now at (1.5, 1.8), so an object at (3, 3,
		// 0) moves to (3.5, 2.8, 0); z is left unchanged.
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		// Storing the current position makes each step incremental, so the same movement is never
		// applied twice.
		mousePos = currentPos;
    }

    public void OnPointerUp()
    {
    	// Returning early skips the reset below, so go and check stay set and the drag handlers
    	// keep moving go until a later release gets past these checks.
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		bool upCheck = false;
		
		// upCheck is true only when there was no drag-begin since the last reset (check is false)
		// and the object's name contains Image_SpeechBubble, as with a plain tap on a bubble.
		if( !check && null != go && go.name.ToString().Contains( "Image_SpeechBubble" ) ) 
			upCheck = true;

		if( null != go ) GC_Controller.DragEnd( go, upCheck );

		// 초기화
		go = null;
		// Clears the name that was set on pointer-down.
		T_Trash.SetObjectName( string.Empty );
		check = false;
    }

	/// <summary>
	/// Same flow as OnPointerDown.
	/// </summary>
	public void OnPointerDownA()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    /// <summary>
    /// Same delta step as OnDrag, but the pointer is read through GetWorldPos.
    /// </summary>
    public void OnDragA()
    {
		if( null == go ) return;

		Vector3 currentPos = GetWorldPos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }

    public void OnPointerUpA()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		bool upCheck = false;

		// Sends true when check is false and the name contains '#'; because OnDragBeginA clears
		// check, a drag started there can still send true.
		if( !check && null != go && go.name.ToString().Contains( "#" ) ) 
			upCheck = true;

		if( null != go ) GC_Controller.DragEnd( go, upCheck );

		// 초기화
		go = null;
		T_Trash.SetObjectName( string.Empty );
		check = false;
    }

    public void OnPointerDownB()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnDragB()
    {
		if( null == go ) return;

		Vector3 currentPos = GetTouchPos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }

    /// <summary>
    /// Unlike OnDragBegin, this leaves check false, so a following OnPointerUpA can still report
    /// true.
    /// </summary>
    public void OnDragBeginA()
    {
		check = false;
		mousePos = (Vector2)GetMousePos();
    }

	/// <summary>
	/// Drops the same three references as OnDestroy.
	/// </summary>
	private void ClearReferencesA()
	{
		singleton = null;
		GC_Controller = null;
		T_Trash = null;
	}

    public void OnDragC()
    {
		if( null == go ) return;

		Vector3 currentPos = GetWorldPos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }

    public void OnDragD()
    {
		if( null == go ) return;

		Vector3 currentPos = GetMousePos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }

    public void OnPointerUpB()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		// The default here is true; it becomes false only when check is false and the name
		// contains the long text literal.
		bool upCheck = true;

		if( !check && null != go && go.name.ToString().Contains( "欲しい数だけアイテムボタンをタッチすると特定位置にセットされます。\nその後、ドラッグ＆ドロップで配置して下さい。" ) ) 
			upCheck = false;

		if( null != go ) GC_Controller.DragEnd( go, upCheck );

		// 초기화
		go = null;
		T_Trash.SetObjectName( string.Empty );
		// Resets check to true, the opposite of OnPointerUp, so the next OnPointerUpB keeps
		// upCheck true unless a drag-begin variant clears check first.
		check = true;
    }

	private void ClearReferencesB()
	{
		singleton = null;
		GC_Controller = null;
		T_Trash = null;
	}

    public void OnPointerDownC()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnPointerDownD()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnPointerDownE()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		// Needs at least two hits, so a point over a single collider starts no drag.
		if( hitArray.Length > 1 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnPointerDownF()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnDragBeginB()
    {
		// Same as OnDragBegin, but the position comes from GetTouchPos.
		check = true;
		mousePos = (Vector2)GetTouchPos();
    }

    public void OnDragBeginC()
    {
		// Clears check, as OnDragBeginA does.
		check = false;
		mousePos = (Vector2)GetTouchPos();
    }

	private void ClearReferencesC()
	{
		singleton = null;
		GC_Controller = null;
		T_Trash = null;
	}

    public void OnPointerDownG()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		// Like OnPointerDownE, this needs two or more overlapping hits.
		if( hitArray.Length > 1 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnPointerDownH()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		if( hitArray.Length > 0 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnDragE()
    {
		if( null == go ) return;

		// Same incremental move as OnDrag, reading the pointer through GetPointerPos.
		Vector3 currentPos = GetPointerPos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }

    public void OnDragF()
    {
		if( null == go ) return;

		Vector3 currentPos = GetMousePos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }

    public void OnPointerDownI()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		// Also requires more than one hit before anything is picked.
		if( hitArray.Length > 1 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnPointerUpC()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		bool upCheck = true;

		if( !check && null != go && go.name.ToString().Contains( "none" ) ) 
			upCheck = true;

		if( null != go ) GC_Controller.DragEnd( go, upCheck );

		// 초기화
		go = null;
		T_Trash.SetObjectName( string.Empty );
		// Leaves check true after release, as OnPointerUpB does.
		check = true;
    }

    public void OnPointerDownJ()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		pos = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		hitArray = Physics2D.RaycastAll( (Vector2)pos, Vector2.zero);

		// Also requires more than one hit before anything is picked.
		if( hitArray.Length > 1 )
		{
			go = GameObject.Find( hitArray[hitArray.Length-1].collider.name );

			if( null != go )
			{
				T_Trash.SetObjectName( hitArray[hitArray.Length-1].collider.name );
				GC_Controller.DragBegin( go );
			}
		}
    }

    public void OnPointerUpD()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		bool upCheck = false;

		// Sends true when check is false and the name contains the text literal.
		if( !check && null != go && go.name.ToString().Contains( "구매내역 복구" ) ) 
			upCheck = true;

		if( null != go ) GC_Controller.DragEnd( go, upCheck );

		// 초기화
		go = null;
		T_Trash.SetObjectName( string.Empty );
		check = false;
    }

    public void OnPointerUpE()
    {
    	if( singleton.GetShowInAppPopup() ) return;
    	if( singleton.GetShowSettingPopup() ) return;
    	if( singleton.GetShowTutorialPopup() ) return;
    	if( singleton.GetShowInfoPopup() ) return;
		if( GC_Controller.GetSaveLoad() ) return;

		bool upCheck = false;

		if( !check && null != go && go.name.ToString().Contains( "1B" ) ) 
			upCheck = false;

		if( null != go ) GC_Controller.DragEnd( go, upCheck );

		// 초기화
		go = null;
		T_Trash.SetObjectName( string.Empty );
		// Resets check to false, as OnPointerUp does.
		check = false;
    }

    public void OnDragG()
    {
		if( null == go ) return;

		// Same delta step as OnDrag, reading the pointer through GetWorldPos.
		Vector3 currentPos = GetWorldPos();
		float vecX = currentPos.x - mousePos.x;
		float vecY = currentPos.y - mousePos.y;

		pos = go.transform.position;
		pos.x = pos.x + vecX;
		pos.y = pos.y + vecY;
		go.transform.position = pos;

		mousePos = currentPos;
    }
}
