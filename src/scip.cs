using UnityEngine;

/// <summary>
/// Both Start and Update are empty, so this adds no behaviour.
/// </summary>
public class scip : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
