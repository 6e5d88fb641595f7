/*
 * Delegates for converting between asset GUIDs and paths and for loading an asset by path and
 * type.
 */
using System;
using UnityEngine;

public delegate string GUIDFromPathDelegate(string guid);
public delegate string PathFromGUIDDelegate(string path);

public delegate UnityEngine.Object LoadAssetDelegate(string path, Type type);
