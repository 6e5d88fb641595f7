/*
 * Holds on-screen keyboard settings such as type, correction, multiline and secure input, plus a
 * callback signature taking the IKeyFocusable control.
 */
using UnityEngine;

public struct KEYBOARD_INFO
{
	public iPhoneKeyboardType type;
	public bool autoCorrect;
	public bool multiline;
	public bool secure;
	public bool alert;
	public bool hideInput;
	public int insert;
}

public delegate void EZKeyboardCommitDelegate( IKeyFocusable control );
