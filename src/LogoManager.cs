using UnityEngine;
using UnityEngine.SceneManagement;

// Logo管理类
public class LogoManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // 直接进入MainScene
        SceneManager.LoadSceneAsync("MainScene");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // Logo动画
    public void AniLogo()
    {

    }

    // 加载场景
    private void LoadScene()
    {
        // The scene is loaded without holding activation, so it switches as soon as loading ends.
        SceneManager.LoadSceneAsync("MainScene");
    }
}
