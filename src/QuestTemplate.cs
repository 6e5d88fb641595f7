/*
 * A Unity component class that has an empty body.
 */
using UnityEngine;

public class QuestTemplate : MonoBehaviour 
{
}
