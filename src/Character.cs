using UnityEngine;

/// <summary>
/// The character of the finished portrait in level 24, which enables it when the portrait is
/// complete.
/// </summary>
public class Character : MonoBehaviour
{
}
