using UnityEngine;
using System;

// The truck the player drives and parks.
[Serializable]
public class CamionManejo : MonoBehaviour {
}
