/*
 * Delegate signatures for loading an asset by path and type, and mapping an asset back to its
 * path.
 */
using UnityEngine;
public delegate Object AssetLoaderDelegate( string path, System.Type type );
public delegate string GetAssetPathDelegate(Object asset);
