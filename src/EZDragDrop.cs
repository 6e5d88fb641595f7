/*
 * Lists the drag-and-drop event phases and declares the callback signature that receives
 * EZDragDropParams.
 */
using UnityEngine;

public enum EZDragDropEvent
{
	Begin,
	Update,
	DragEnter,
	DragExit,
	Cancelled,
	CancelDone,
	Dropped,
}

public delegate void EZDragDropDelegate(EZDragDropParams parms);
