/*
 * Connects the game to in-app billing. On start it initializes billing, subscribes four handlers
 * to the billing manager's events, and asks which of four SKUs the player owns. A purchase or an
 * inventory result writes unlock values into PlayerPrefs, then refreshes the level or train
 * selection screens. A failed purchase triggers another inventory query so ownership is read
 * again. The static obj field exposes the instance set in Start.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it is null until this component has started.
	/// </summary>
	public static AndroidInApps obj;

	void Start()
	{
		obj = this;
		string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
		
		// Pass in the base 64 encoded public key from the developer console or the play store license testing account.
		GoogleIAB.init( base64EncodedPublicKey );
		
		// The handlers are attached before the first queryInventory call below, so its result
		// reaches queryInventorySucceededEvent.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		// The same four SKUs are listed again in purchaseFailedEvent, so any change must be made
		// in both lists.
		string[] skus = new string[]{"com.indian.train.simulator.game.free.noads",
			"com.indian.train.simulator.game.free.unlocklevels",
			"com.indian.train.simulator.game.free.unlocktrains",
			"com.indian.train.simulator.game.free.unlockall"
		};
		
		GoogleIAB.queryInventory( skus );
	}

	/// <summary>
	/// Each productId check stands alone, and a purchase runs only the block matching its SKU.
	/// Unlocks write the full totals rather than adding to them. For example, the levels SKU sets
	/// the unlocked-level count straight to iTotalLevels.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		if( purchase.productId == "com.indian.train.simulator.game.free.noads" )
		{
			PlayerPrefs.SetInt ("NoAdsBuy",1);
		}
		
		if( purchase.productId == "com.indian.train.simulator.game.free.unlocklevels" )
		{
			PlayerPrefs.SetInt (GlobalVariables.sTotalUnlockedLevels,GlobalVariables.iTotalLevels);
						
			// The level images are refreshed only while the LevelSelection scene is the loaded
			// one.
			if(Application.loadedLevelName == "LevelSelection")
			{
				LevelSelectionHandler.Instance.SetLockForImages();
			}
		}
		
		
		if( purchase.productId == "com.indian.train.simulator.game.free.unlocktrains" )
		{
			PlayerPrefs.SetInt (GlobalVariables.sTotalTrainsUnlocked,GlobalVariables.iTotalTrainsAvalaiable);
			
			TrainSelectionHandler.Instance.UnlockAllTrains();
		}
		
		// This SKU applies both the level unlock and the train unlock from the blocks above.
		if( purchase.productId == "com.indian.train.simulator.game.free.unlockall" )
		{
			PlayerPrefs.SetInt (GlobalVariables.sTotalUnlockedLevels,GlobalVariables.iTotalLevels);
			PlayerPrefs.SetInt (GlobalVariables.sTotalTrainsUnlocked,GlobalVariables.iTotalTrainsAvalaiable);
			
			TrainSelectionHandler.Instance.UnlockAllTrains();
						
			if(Application.loadedLevelName == "LevelSelection")
			{
				LevelSelectionHandler.Instance.SetLockForImages();
			}
		}
	}
	
	
	/// <summary>
	/// The error text and code are ignored. Re-querying reapplies whatever the store reports as
	/// owned.
	/// </summary>
	void purchaseFailedEvent( string error, int errorCode )
	{

		// Query the inventory after failing to purchased something so our UI is up-to-date
		string[] skus = new string[]{"com.indian.train.simulator.game.free.noads",
			"com.indian.train.simulator.game.free.unlocklevels",
			"com.indian.train.simulator.game.free.unlocktrains",
			"com.indian.train.simulator.game.free.unlockall"
		};
		GoogleIAB.queryInventory( skus );
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Runs every owned purchase through the same unlocks as purchaseSucceededEvent, so earlier
	/// purchases are restored after each query. An empty purchases list changes nothing. Repeats
	/// are harmless because each write sets a fixed value.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		
		foreach(GooglePurchase p  in purchases)
		{
			if( p.productId == "com.indian.train.simulator.game.free.noads" )
			{
				PlayerPrefs.SetInt ("NoAdsBuy",1);
			}
			
			if( p.productId == "com.indian.train.simulator.game.free.unlocklevels" )
			{
				PlayerPrefs.SetInt (GlobalVariables.sTotalUnlockedLevels,GlobalVariables.iTotalLevels);
				
				if(Application.loadedLevelName == "LevelSelection")
				{
					LevelSelectionHandler.Instance.SetLockForImages();
				}
			}
			
			
			if( p.productId == "com.indian.train.simulator.game.free.unlocktrains" )
			{
				PlayerPrefs.SetInt (GlobalVariables.sTotalTrainsUnlocked,GlobalVariables.iTotalTrainsAvalaiable);
				
				TrainSelectionHandler.Instance.UnlockAllTrains();
			}
			
			if( p.productId == "com.indian.train.simulator.game.free.unlockall" )
			{
				PlayerPrefs.SetInt (GlobalVariables.sTotalUnlockedLevels,GlobalVariables.iTotalLevels);
				PlayerPrefs.SetInt (GlobalVariables.sTotalTrainsUnlocked,GlobalVariables.iTotalTrainsAvalaiable);
				
				TrainSelectionHandler.Instance.UnlockAllTrains();
				
				if(Application.loadedLevelName == "LevelSelection")
				{
					LevelSelectionHandler.Instance.SetLockForImages();
				}
			}
		}
	}
    
}
