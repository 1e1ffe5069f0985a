using UnityEngine;

public class Gun : MonoBehaviour
{

	public bool Zooming;
}
