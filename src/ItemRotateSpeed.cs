/*
 * Holds a float label, a speed and a ulong price, all set once in the constructor.
 */
using UnityEngine;

public class ItemRotateSpeed
{
    public float fLabel;
    public float fSpeed;
    public ulong ulPrice;
    public ItemRotateSpeed(float fLabel, ulong ulPrice, float fSpeed)
    {
        this.fLabel = fLabel;
        this.fSpeed = fSpeed;
        this.ulPrice = ulPrice;
    }
}
