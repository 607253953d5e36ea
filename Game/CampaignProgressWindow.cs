/*
 * Declares a ProgressWindow subclass that adds no members of its own.
 */
using UnityEngine;

[System.Serializable]
public class CampaignProgressWindow : ProgressWindow
{
}
