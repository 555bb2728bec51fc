/*
 * Unity component whose Start and Update methods are empty.
 */
using UnityEngine;

public class UnitManager : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
