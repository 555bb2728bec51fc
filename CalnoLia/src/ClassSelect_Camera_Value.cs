/*
 * Holds inspector-set camera field-of-view and depth-of-field values, with no logic.
 */
using UnityEngine;

public class ClassSelect_Camera_Value : MonoBehaviour 
{
    public float Camera_FOV = 0.0f;
    public float DOF_FocalDistance = 0.0f;
    public float DOF_FocalSize = 0.0f;
    public float DOF_FocalAperture = 0.0f;
}
