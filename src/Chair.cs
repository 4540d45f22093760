using UnityEngine;


/// <summary>
/// 座位脚本
/// </summary>
public class  Chair : MonoBehaviour
{
    /// <summary>
    /// These flags mirror bSeated and bUnlocked in ArchiveChair.
    /// </summary>
    public bool m_bSeated;
    public bool m_bUnlocked;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
