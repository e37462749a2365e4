/*
 * Component holding one static int, GAinedXp, shared by all code.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour
{
	public static int GAinedXp = 0;
}
