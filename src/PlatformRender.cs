/*
 * Declares PlatformRender, a component with no fields or behaviour.
 */
using UnityEngine;

namespace SydaTia.Game
{
	public class PlatformRender : MonoBehaviour
	{
	}
}
