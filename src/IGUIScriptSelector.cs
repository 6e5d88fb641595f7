/*
 * Draws a selection for a script and method, returning a MonoBehaviour and updating the method
 * string through ref.
 */
using UnityEngine;

public interface IGUIScriptSelector
{
	MonoBehaviour DrawScriptSelection(MonoBehaviour script, ref string method);
}
