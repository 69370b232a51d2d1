using UnityEngine;

public class StartEventCheck : MonoBehaviour
{
    /// <summary>
    /// Set once Unity has run Start on this component.
    /// </summary>
    public bool isStartCalled;

    // Start is called before the first frame update
    void Start()
    {
        this.isStartCalled = true;
    }
}
