/*
 * Connects the game to Google Play billing through the Prime31 GoogleIAB plugin and records owned
 * products as PlayerPrefs flags. Start stores the instance in obj, initializes billing, subscribes
 * handlers to the manager's events and queries inventory for four managed product IDs. A
 * successful purchase and each owned product returned by an inventory query write the same keys,
 * so a query restores unlocks already bought. A failed purchase triggers a fresh query.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;

public class AndroidInApps : MonoBehaviour {
    /// <summary>
    /// Set in Start to the instance that started most recently; null before any Start has run.
    /// </summary>
    public static AndroidInApps obj;
    void Start() {
        AndroidInApps.obj = this;
        checkLocks();
        var key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        GoogleIAB.init(key);
        // Subscribing before queryInventory below lets these handlers receive its result.
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        // Managed product IDs to check for ownership; purchaseFailedEvent repeats this list, so
        // both must change together.
        string[] managedProducts = { "com.svg.hungryshark2.noads",
                                      "com.svg.hungryshark2.unlocklevels",  
                                      "com.svg.hungryshark2.unlocksharks", 
                                      "com.svg.hungryshark2.unlocklevelsandsharks"
                                 };
        GoogleIAB.queryInventory(managedProducts);

        checkLocks();
    }

    void purchaseSucceededEvent(GooglePurchase purchase) {
        if (purchase.productId == "com.svg.hungryshark2.noads") {
            PlayerPrefs.SetInt("noadsBuy", 1);
        }
        else if (purchase.productId == "com.svg.hungryshark2.unlocklevels") {
            // Sets the unlocked level count straight to 50, the same value the combined product
            // writes.
            PlayerPrefs.SetInt("UnlockedLevels", 50);
        }
        else if (purchase.productId == "com.svg.hungryshark2.unlocksharks") {
            // Marks the first four keys of SharkGameEnum._sharkBought as owned; the array needs at
            // least four entries or this throws IndexOutOfRangeException.
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], 1);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2], 1);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3], 1);
        }
        else if (purchase.productId == "com.svg.hungryshark2.unlocklevelsandsharks") {
            PlayerPrefs.SetInt("UnlockedLevels", 50);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], 1);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2], 1);
            PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3], 1);
        }
    }

    void purchaseFailedEvent(string error, int errorCode) {
        string[] managedProducts = { "com.svg.hungryshark2.noads",
                                      "com.svg.hungryshark2.unlocklevels",  
                                      "com.svg.hungryshark2.unlocksharks", 
                                      "com.svg.hungryshark2.unlocklevelsandsharks"
                                 };
        // Re-queries after any failure so products the account already owns are still granted by
        // queryInventorySucceededEvent; error and errorCode are not inspected.
        GoogleIAB.queryInventory(managedProducts);
    }


    void queryInventoryFailedEvent(string error) {
    }

    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
        // Each write sets a fixed value, so repeated queries grant nothing twice, and a product
        // missing from purchases is never revoked here.
        foreach (var product in purchases) {
            if (product.productId == "com.svg.hungryshark2.noads") {
                PlayerPrefs.SetInt("noadsBuy", 1);
            }
            else if (product.productId == "com.svg.hungryshark2.unlocklevels") {
                PlayerPrefs.SetInt("UnlockedLevels", 50);
            }
            else if (product.productId == "com.svg.hungryshark2.unlocksharks") {
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], 1);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2], 1);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3], 1);
            }
            else if (product.productId == "com.svg.hungryshark2.unlocklevelsandsharks") {
                PlayerPrefs.SetInt("UnlockedLevels", 50);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], 1);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2], 1);
                PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3], 1);
            }
        }
    }

    void checkLocks() {
    }
}
