/*
 * Empty component: it declares no fields or behavior of its own.
 */
using UnityEngine;

public class PRIDALINAdController : MonoBehaviour {
	
}
