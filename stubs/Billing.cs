// Stand-in for the in-app billing plug-in: no store is reachable, so every purchase is answered unpaid
// and no jewels are granted.
using UnityEngine;

public class GameBillingManagerExample
{
    public static void init()
    {
        Debug.Log("[billing] init: no store");
    }

    public static void purchase(string SKU)
    {
        Debug.Log("[billing] purchase " + SKU + ": not paid");
    }
}
