using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void Boot_GoesToTrainOnFirstLaunchAndToMainOnceTheTutorialIsDone()
    {
        Send(Add<loadgame>(), "Start");
        Assert.Equal("train", Scene);

        Add<nextslides>().proshel();
        SceneManager.LoadScene(0);
        Send(Add<loadgame>(), "Start");
        Assert.Equal("main", Scene);
    }
}
