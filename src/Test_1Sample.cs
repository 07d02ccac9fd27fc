using UnityEngine;

public class Test_1Sample : Root_Common
{
    public void LightningLVEffect(int i_level) { }
    public void temp(Transform Trans_owner, Vector3 Vec3_start, Vector3 Vec3_end) { }
}
