/*
 * Awake publishes the handler as Instance; SetLockForImages shows only lock images at indexes at
 * or past the stored unlocked count, default 1.
 */
using UnityEngine;

public class LevelSelectionHandler : MonoBehaviour
{
	public static LevelSelectionHandler Instance;

	public GameObject[] lockImages;

	void Awake()
	{
		Instance = this;
	}

	public void SetLockForImages()
	{
		for (int i = 0; i < lockImages.Length; i++)
		{
			lockImages[i].SetActive(i >= PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1));
		}
	}
}
