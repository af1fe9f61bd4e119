// Stand-in for the bike controller's input hub: only the flag the arrow reads.
using UnityEngine;

public class controlHub : MonoBehaviour { public bool reverse; }
