using UnityEngine;

// 互动城市场景类Ground 
public class Ground : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only colliders whose names parse as an integer are removed by this ground trigger.
        int id = 0;
        // 只处理名称为数字的对象
        if (int.TryParse(collision.name, out id))
        {
            // 销毁该游戏对象
            Destroy(collision.gameObject);
        }
    }
}
