// Plain stand-ins for the third-party mesh-shattering package that Shatter adds to objects: empty
// components, so that the scripts run without the package.
using UnityEngine;

public class ShatterOnCollision : MonoBehaviour { }

public class WorldUvMapper : MonoBehaviour { }

public class ShatterTool : MonoBehaviour { }
