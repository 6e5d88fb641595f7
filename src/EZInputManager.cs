/*
 * Declares the input callback, which receives a POINTER_INFO by reference so the callback can
 * change it.
 */
using UnityEngine;

public delegate void EZInputDelegate(ref POINTER_INFO ptr);
