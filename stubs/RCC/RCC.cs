// Stand-in for the vehicle library (a paid asset): no vehicle physics. The host sets speed as the
// driver drives, and the settings hold the shared behaviour type.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
}

public class RCC_Settings
{
    public enum BehaviorType { Racing, Custom }

    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public BehaviorType behaviorType;
}
