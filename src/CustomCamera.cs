using UnityEngine;

// A camera that a PlatformNode can switch to
public class CustomCamera : MonoBehaviour {
}
