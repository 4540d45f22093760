using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//加载场景进度条Logo类
public class LoadingGameManager : MonoBehaviour
{
    // 异步加载器
    private AsyncOperation m_async;

    // 加载进度条
    private GameObject m_progress;

    // 进度百分比
    private GameObject m_txt;

    // 加载图
    private GameObject m_objLoading;

    // 统计加载轮数
    private int i;

    // Start is called before the first frame update
    void Start()
    {
        //获取进度条组件对象
        m_progress = GameObject.FindWithTag("Progress");
        //获取百分比文本
        m_txt = GameObject.FindWithTag("TxtProgress");
        //让进度条ui归0
        m_progress.GetComponent<Slider>().value = 0;
        //异步加载下阶段场景
        StartCoroutine(LoadScene());
    }

    // Update is called once per frame
    void Update()
    {
        //如果m_async没有值，则不处理
        if (m_async == null) return;
        //如果m_async值小于0.9，场景尚未加载完
        if (m_async.progress < 0.9f)
        {
            //将场景加载当前进度设置为进度条ui
            m_progress.GetComponent<Slider>().value = m_async.progress;
            //更新进度条加载文字
            m_txt.GetComponent<Text>().text = System.Math.Ceiling(m_async.progress * 100) + "%";
        }
        //场景加载完成
        else
        {
            //进度条强行设置为100%
            m_progress.GetComponent<Slider>().value = 1;
            //百分比强行设置为100%
            m_txt.GetComponent<Text>().text = "100%";
            //允许切换场景
            //场景加载的效果，实际上是控制场景在Loding过程中的继续加载工作
            //默认值为false，能够让Loding完成后保持Process=0.9且isDone=false的状态
            //而如果设为true，则不经过这中间的状态，直接切换场景
            m_async.allowSceneActivation = true;
        }
    }

    /// <summary>
    /// Starts loading MainScene but holds activation until Update sees progress reach 0.9, which
    /// Unity reports while activation is held back.
    /// </summary>
    IEnumerator LoadScene()
    {
        //异步加载下阶段场景
        m_async = SceneManager.LoadSceneAsync("MainScene");
        //当场景加载完成要跳转时，根据 allowSceneActivation 的值来确定是否开始调跳转，设为true允许
        m_async.allowSceneActivation = false;
        // The coroutine ends after one frame; Update drives the rest of the load.
        yield return new WaitForEndOfFrame();
    }
}
