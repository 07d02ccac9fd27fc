using UnityEngine;

public class ViewDamageCenter : Root_Common
{
    public void Order(float f_damage) { }
}
