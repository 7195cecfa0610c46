/*
 * Plain data holding an action name and a handle name, both as strings.
 */
using UnityEngine;

public class UpdateData
{
    public string actionName;
    public string handle;
}
