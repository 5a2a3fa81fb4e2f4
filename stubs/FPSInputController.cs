// Stand-in for Unity's Standard Assets FPSInputController, the first-person player's input, which the
// levels only switch on and off.
public class FPSInputController : UnityEngine.MonoBehaviour
{
}
