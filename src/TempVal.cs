/*
 * Static slot holding one chef GameObject, null until assigned.
 */
using UnityEngine;

public class TempVal
{
    public static GameObject m_objChef = null;
}
