using UnityEngine;

/*
	Name    : MenuState.cs
	Description : This is a base class for all type of menu like mainmenu,levelselectionstate,gamestate etc.
	Each derived class will implement their own methods for OnEnter,OnExit,OnBack.
*/

public class MenuState : MonoBehaviour
{
    /// <summary>
    /// Set by each derived state, usually in Awake, and exposed read-only through ID.
    /// </summary>
    protected StateID stateID;  /*Unique ID of this state derived class*/
    [HideInInspector]
    public StateID backID;  /*Instead of 'prev' this can be used to determine the previous menu ID for the back operation, as we don't allow to traverse all iterations of screens.*/

    public StateID ID
    {
        get { return stateID; }
    }

    virtual public void OnEnter()
    {
    }

    virtual public void OnExit()
    {
    }

    virtual public void OnBack()
    {
    }

}
