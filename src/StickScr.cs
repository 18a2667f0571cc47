/*
 * Controls one stick sprite that is either Full or Empty, and lets the player move a stick by
 * clicking a Full stick and then an Empty one. The static SelectedStick holds the one pending
 * selection shared by all sticks. Clicking the Empty target sets RequestChange on both sticks,
 * gives them opposite RequestState values, and asks the PatternGroupScr on groupPattern to decide.
 * ApplyChange then either commits RequestState or keeps State, and clears the selection.
 */
using UnityEngine;
using System.Collections;

public class StickScr : MonoBehaviour {
    public static StickScr SelectedStick;

    public enum StickState
    {
        Full = 1,
        Empty = 0,
    }

    public StickState State { get; private set; }
    public StickState RequestState { get; set; }

    private static Color DefaultColor = new Color(1,1,1,1);
    private static Color HighLightColor = new Color(1,1,1,0.1f);
    private SpriteRenderer sprite;

    bool IsSelected = false;
    public bool RequestChange = false; 
    // Use this for initialization
    void Start () {
        sprite = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
    }

    /// <summary>
    /// StopFlash runs first so a running flash cannot overwrite the new color; Empty shows at alpha
    /// 0.1 and Full at full opacity.
    /// </summary>
    public void SetState(StickState state)
    {
        StopFlash();

        State = state;
        if (State == StickState.Empty)
            sprite.color = StickScr.HighLightColor;
        else
            sprite.color = StickScr.DefaultColor; 
    }

    /// <summary>
    /// Passing false only stops the flash; IsSelected and SelectedStick keep their values.
    /// </summary>
    public void SetSelected(bool isSelect)
    {
        if (isSelect == true)
        {
            IsSelected = isSelect;
            if (StickScr.SelectedStick != null)
            {
                StickScr.SelectedStick.SetSelected(false);
            }
            StartFlash();
            StickScr.SelectedStick = this;
        }
        else
        {
            StopFlash();
        }
    }

    public void ApplyChange(bool allow)
    {
        if (allow == true)
        {
           SetState(RequestState);
        }
        else
        {
            SetState(State);
        }
        RequestChange = false;
        IsSelected = false;
        StickScr.SelectedStick = null;
    }

    private void StartFlash()
    {
        StartCoroutine("FlashCoroutine");
    }

    private void StopFlash()
    {
        StopCoroutine("FlashCoroutine");
        sprite.color = StickScr.DefaultColor; 
    }

    /// <summary>
    /// Switches between the two colors every 0.5 seconds, one cycle per second, until StopFlash
    /// stops it by the same name StartFlash used.
    /// </summary>
    IEnumerator FlashCoroutine()
    { 
        while (true)
        {
            sprite.color = StickScr.HighLightColor; 
            yield return new WaitForSeconds(0.5f);
            sprite.color = StickScr.DefaultColor; 
            yield return new WaitForSeconds(0.5f);

        }
    }

    void OnMouseUpAsButton()
    {
        if (State == StickState.Full)
        {
            SetSelected(true); 
        }
        else
        {
            if (StickScr.SelectedStick != null)
            {
                StickScr.SelectedStick.RequestChange = RequestChange = true;
                RequestState = StickState.Full;
                StickScr.SelectedStick.RequestState = StickState.Empty;
                GameObject.Find("groupPattern").GetComponent<PatternGroupScr>().RequestChangeFromStick();
            }
        }   
    }

}
