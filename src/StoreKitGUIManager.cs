/*
 * Empty MonoBehaviour with no members of its own.
 */
using System.Security.Cryptography;
using dbg = System.Diagnostics.Debug;

using UnityEngine;

public class StoreKitGUIManager : MonoBehaviour { }
