// The host's steps: frames, call, click, set, mouse, key, show, prefs, network and load, each followed by the scene
// that is loaded and any exception the game raised.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player
{
    public const string FirstScene = "Splash";
    /// <summary>
    /// Counts the entries of Host.Errors that earlier steps have already printed. With 2 printed
    /// and one new error, the next report shows only the third and sets this to 3.
    /// </summary>
    int printed;

    /// <summary>A fresh player: registers the scene builders and loads the splash scene.</summary>
    public string Start()
    {
        // LoadScene only requests the splash load, and Host.ProcessLoads carries it out.
        // Step("frames 1") then plays one frame on the new scene and returns the usual report.
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene(FirstScene);
        Host.ProcessLoads();
        return Step("frames 1");
    }

    public string Step(string line)
    {
        var output = new StringBuilder();
        // Repeated spaces give no empty words. A line with no words makes words[0] throw, and the
        // catch below reports that as a failed step.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "frames": Frames(int.Parse(words[1])); break;
                // Everything after the method name is rejoined into one argument, so "call Menu Go
                // a  b" passes "a b". With only three words the argument is null and a
                // parameterless method is sought.
                case "call": Call(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null, output); break;
                case "click": Click(words[1], output); break;
                case "set": Set(words[1], string.Join(" ", words.Skip(2)), output); break;
                // The pointer events go out before the frame, so their handlers run ahead of the
                // Update that sees the new mouse state.
                case "mouse":
                    Input.SetMouse(Number(words[1]), Number(words[2]), words[3]);
                    Pointer(words[3], words.Length > 4 ? words[4] : null);
                    Frames(1);
                    break;
                case "key":
                    // The key name is matched without regard to case; an unknown name throws and
                    // becomes a failed step.
                    Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
                    Frames(1);
                    break;
                case "show": Show(words[1], output); break;
                case "prefs":
                    foreach (var pair in PlayerPrefs.All().OrderBy(p => p.Key)) output.AppendLine("  " + pair.Key + " = " + pair.Value);
                    break;
                case "network": Application.internetReachability = (NetworkReachability)Enum.Parse(typeof(NetworkReachability), words[1], true); break;
                case "load":
                    SceneManager.LoadScene(words[1]);
                    Host.ProcessLoads();
                    break;
                default: output.AppendLine("unknown step: " + words[0]); break;
            }
        }
        catch (Exception e) when (!(e is OutOfMemoryException))
        {
            output.AppendLine("step failed: " + e.Message);
        }
        output.AppendLine("[scene " + Application.loadedLevelName + "]");
        foreach (string error in Host.Errors.Skip(printed)) output.AppendLine("exception: " + error);
        printed = Host.Errors.Count;
        return output.ToString();
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    public static void Frames(int n) { for (int i = 0; i < n; i++) Host.Frame(); }

    /// <summary>
    /// GameObject.Find sees only active objects. The ArgumentException thrown here reaches Step's
    /// catch, and Pointer's catch lets it through.
    /// </summary>
    static GameObject Find(string path)
    {
        GameObject go = GameObject.Find(path);
        if (go == null) throw new ArgumentException("no active object at " + path);
        return go;
    }

    /// <summary>
    /// Takes the first MonoBehaviour with a public method of this name that has one parameter if an
    /// argument was given and none otherwise. The text becomes an int if it parses as one, else a
    /// float, else a bool, else stays a string. So "3" passes 3, "2.5" passes 2.5f and "yes" passes
    /// "yes".
    /// </summary>
    static void Call(string path, string method, string arg, StringBuilder output)
    {
        GameObject go = Find(path);
        foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
        {
            if (!script.GetType().GetMethods().Any(m => m.Name == method && m.GetParameters().Length == (arg == null ? 0 : 1))) continue;
            object value = arg;
            if (arg != null && int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) value = i;
            else if (arg != null && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) value = f;
            else if (arg != null && bool.TryParse(arg, out bool b)) value = b;
            Host.CallPublic(script, method, value, arg != null);
            return;
        }
        output.AppendLine("no script on " + path + " has a public " + method);
    }

    static void Click(string path, StringBuilder output)
    {
        // A press goes through onClick only when the Button is both interactable and enabled. A
        // refusal is printed rather than thrown, so the step does not fail.
        Button button = Find(path).GetComponent<Button>();
        if (button == null) output.AppendLine("no Button at " + path);
        else if (!button.interactable || !button.enabled) output.AppendLine("the Button at " + path + " can't be pressed now");
        else button.onClick.Invoke();
    }

    /// <summary>
    /// Holds the object the last "down" landed on, kept across steps so that a later "up" naming no
    /// path still reaches it. It is null when no press is pending.
    /// </summary>
    static GameObject pressed;

    /// <summary>What the EventSystem does for the UI object at PATH that the finger goes down on (named, as the stand-in
    /// lays out no UI): OnPointerDown to it, and OnPointerUp to it when the finger lifts, wherever that is.</summary>
    static void Pointer(string action, string path)
    {
        var data = new UnityEngine.EventSystems.PointerEventData { position = Input.mousePosition };
        try
        {
            // A "down" without a path, or an "up" with nothing pressed, sends no event.
            if (action == "down" && path != null)
            {
                pressed = Find(path);
                foreach (var h in pressed.GetComponents<UnityEngine.EventSystems.IPointerDownHandler>()) h.OnPointerDown(data);
            }
            else if (action == "up" && pressed != null)
            {
                GameObject target = pressed;
                // Cleared before the handlers run, so a handler that throws still leaves no press
                // pending.
                pressed = null;
                foreach (var h in target.GetComponents<UnityEngine.EventSystems.IPointerUpHandler>()) h.OnPointerUp(data);
            }
        }
        catch (Exception e) when (!(e is ArgumentException)) { Host.Report(e); }
    }

    /// <summary>What the player's typing or dragging does to the control at PATH; an InputField then ends its edit.</summary>
    static void Set(string path, string value, StringBuilder output)
    {
        GameObject go = Find(path);
        // The value goes to the first kind found, in the order InputField, Slider, Toggle,
        // Dropdown. A Slider takes an invariant-culture float, a Toggle "true" or "false", and a
        // Dropdown an option index. Text that doesn't parse fails the step.
        if (go.GetComponents<InputField>().FirstOrDefault() is InputField input) { input.text = value; input.onEndEdit.Invoke(value); }
        else if (go.GetComponents<Slider>().FirstOrDefault() is Slider slider) slider.value = Number(value);
        else if (go.GetComponents<Toggle>().FirstOrDefault() is Toggle toggle) toggle.isOn = bool.Parse(value);
        else if (go.GetComponents<Dropdown>().FirstOrDefault() is Dropdown dropdown) dropdown.value = int.Parse(value);
        else output.AppendLine("no InputField, Slider, Toggle or Dropdown at " + path);
    }

    /// <summary>The state of the controls on the object itself, as the player sees them.</summary>
    static string State(GameObject go)
    {
        var parts = new System.Collections.Generic.List<string>();
        // The fill and AudioSource tests stand outside the else-if chain. An Image with sprite
        // "bar" and fillAmount 0.5 therefore yields "sprite bar, fill 0.5".
        foreach (Component c in go.GetComponents<Component>())
        {
            if (c is Button b) parts.Add(b.interactable ? "button on" : "button off");
            else if (c is Toggle t) parts.Add("toggle " + (t.isOn ? "on" : "off") + (t.interactable ? "" : " (fixed)"));
            else if (c is Slider s) parts.Add("slider " + s.value.ToString(CultureInfo.InvariantCulture));
            else if (c is Dropdown d) parts.Add("dropdown " + d.value);
            else if (c is InputField i) parts.Add("input \"" + i.text + "\"");
            else if (c is Image im && im.sprite != null) parts.Add("sprite " + im.sprite.name);
            else if (c is SpriteRenderer sr && sr.enabled && sr.sprite != null) parts.Add("sprite " + sr.sprite.name);
            if (c is Image fill && fill.fillAmount < 1f) parts.Add("fill " + fill.fillAmount.ToString(CultureInfo.InvariantCulture));
            if (c is AudioSource a) parts.Add(a.isPlaying ? "playing" : "stopped");
        }
        return parts.Count == 0 ? "" : " [" + string.Join(", ", parts) + "]";
    }

    static string PathFrom(Transform top, Transform t)
    {
        string path = t.name;
        // Prefixes each ancestor's name up to top, which is left out. For top Grid and t
        // Grid/Row1/6 the result is "Row1/6"; when t is top, the result is its own name.
        for (Transform p = t.parent; t != top && p != null && p != top; p = p.parent) path = p.name + "/" + path;
        return path;
    }

    static void Show(string path, StringBuilder output)
    {
        // GameObject.Find skips inactive objects, so Host.FindAny is tried next. A missing path is
        // printed as a line here rather than failing the step.
        GameObject go = GameObject.Find(path) ?? Host.FindAny(path);
        if (go == null) { output.AppendLine("nothing at " + path); return; }
        output.AppendLine("  " + go.name + (go.activeInHierarchy ? " (active)" : " (inactive)") + State(go));
        // Inactive Text children are included and marked hidden.
        foreach (Text text in go.GetComponentsInChildren<Text>(true))
            output.AppendLine("    " + PathFrom(go.transform, text.transform) + ": " + text.text + (text.gameObject.activeInHierarchy ? "" : " (hidden)"));
    }
}
