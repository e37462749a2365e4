/*
 * Instance gives the last-awoken handler, or creates a new object with one when none exists;
 * UnlockAllTrains hides every lock image, none if the array is empty.
 */
using UnityEngine;

public class TrainSelectionHandler : MonoBehaviour
{
	static TrainSelectionHandler instance;

	public GameObject[] lockImages = new GameObject[0];

	public static TrainSelectionHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject().AddComponent<TrainSelectionHandler>();
			}
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	public void UnlockAllTrains()
	{
		foreach (GameObject lockImage in lockImages)
		{
			lockImage.SetActive(false);
		}
	}
}
