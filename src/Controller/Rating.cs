/*
 * A scene element with no members of its own.
 */
using UnityEngine;

namespace Main.Controller {
	public class Rating : SceneElement {
	}
}
