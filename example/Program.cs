using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part for the game's first scene, as Unity would load it: builds the
/// registration form and the kept data object from the real scripts, wires them, wakes them and
/// steps frames. With a name and an e-mail it registers the player; once registered, the scripts
/// send the player on to the menu. Saved data goes where PERSISTENT_DATA_PATH points, or to a
/// folder under the temp folder.
/// </summary>
static class Program
{
    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static int Main(string[] args)
    {
        RegControl form = null;
        Host.Build(() =>
        {
            form = Make("RegForm").AddComponent<RegControl>();
            form.nameInpFld = Make("NameInputField").AddComponent<InputField>();
            form.emailInpFld = Make("EmailInputField").AddComponent<InputField>();
            form.infoTxt = Make("InfoText").AddComponent<Text>();

            GameObject data = Make("UserDataObject");
            TextRegScript registration = data.AddComponent<TextRegScript>();
            registration.textStat = Make("TextStat", data).AddComponent<Text>();
            data.AddComponent<UserDataGameControl>();

            GameObject label = Make("TextObject");
            label.AddComponent<TextScript>().textStat = Make("TextStat", label).AddComponent<Text>();
        });
        Host.Step();

        if (TextRegScript.instance.textStat.text == "true")
        {
            Console.WriteLine("Registered as " + UserDataGameControl.userDataInstance.savedUserName + "; scene: " + SceneManager.GetActiveScene().name);
            return 0;
        }
        if (args.Length < 2)
        {
            Console.WriteLine("Not registered yet: give a name and an e-mail.");
            return 1;
        }
        form.nameInpFld.text = args[0];
        form.emailInpFld.text = args[1];
        UserDataGameControl.userDataInstance.SaveUserData();
        Host.Step();
        Console.WriteLine(form.infoTxt.text);
        return 0;
    }
}
