using UnityEngine;

public class A0029_TiltingControl : MonoBehaviour
{
}
