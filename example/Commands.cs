/*
 * Splits a typed line into words and acts on the running game: it advances frames, sends messages
 * to named objects, presses a key for one frame, sets tilt, moves objects or prints the state.
 * Numbers are read in the invariant culture, so "0.5" works under any locale. A missing word, bad
 * number, unknown key or unknown object throws, and the one catch in Run prints the line with the
 * reason so the next line still runs.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed lines into what a player does and what physics and the renderer report.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Any run of spaces separates words, and a blank line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Seconds are rounded to whole frames: at 1/30 s a frame, "wait 1" runs 30
                    // frames, "wait 0.02" runs one and "wait 0.01" runs none. The loop also stops
                    // once the game quits.
                    for (int frames = (int)Math.Round(Number(words[1]) / Engine.FrameStep); frames > 0 && !Engine.Quitted; frames--)
                    {
                        Engine.Frame();
                    }
                    break;
                case "click":
                    // Any words after the message name are joined with single spaces into one text
                    // argument; with no such words, null is sent.
                    Find(words[1]).SendMessage(words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
                    break;
                case "key":
                    // The name must match a KeyCode exactly. The key counts as pressed only during
                    // the frame run here, because Engine.Frame clears pressed keys at its end.
                    Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                    Engine.Frame();
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(Number(words[1]), 0f, 0f);
                    break;
                case "hit":
                    // Reports a contact to the player's car from the named object, with the typed
                    // speed as relative velocity along z; nothing checks that the two objects
                    // touch.
                    PlayerCar.Instance.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Find(words[1]), relativeVelocity = new Vector3(0f, 0f, Number(words[2])) });
                    break;
                case "visible":
                    Find(words[1]).SendMessage(words[2] == "yes" ? "OnBecameVisible" : "OnBecameInvisible");
                    break;
                case "place":
                    var transform = Find(words[1]).transform;
                    transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                    if (words.Length > 5)
                    {
                        // Euler takes x, y, z, so the typed angles run yaw, pitch, roll: "place
                        // Car_1 0 0 0 90 0 0" turns the car to face +x. A yaw needs all three
                        // angles.
                        transform.rotation = Quaternion.Euler(Number(words[6]), Number(words[5]), Number(words[7]));
                    }
                    break;
                case "state":
                    State();
                    break;
                default:
                    Console.WriteLine("Unknown command: " + line);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Cannot do \"" + line + "\": " + e.Message);
        }
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    private static GameObject Find(string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
        {
            throw new ArgumentException("no active object " + name);
        }
        return found;
    }

    /// <summary>
    /// Prints the level, time scale and listener volume, then each active object with what it shows.
    /// </summary>
    private static void State()
    {
        Console.WriteLine(Format("Level {0}, time scale {1}, listener volume {2}", Application.loadedLevelName, Time.timeScale, AudioListener.volume));
        // Only objects active in the hierarchy are printed, so hidden screens and unchosen cars
        // are left out.
        foreach (var gameObject in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var parent = gameObject.transform.parent;
            var text = gameObject.GetComponent<Text>();
            var image = gameObject.GetComponent<Image>();
            var rawImage = gameObject.GetComponent<RawImage>();
            var flare = gameObject.GetComponent<LensFlare>();
            var body = gameObject.GetComponent<Rigidbody>();
            Console.WriteLine((parent == null ? "" : parent.name + "/") + gameObject.name
                + (text == null ? "" : ": text \"" + text.text + "\"")
                + (image == null ? "" : Format(": image {0}, fill {1:F2}, {2} {3}", image.enabled ? "shown" : "hidden", image.fillAmount, image.color, image.sprite == null ? "" : image.sprite.name))
                + (rawImage == null ? "" : ": picture " + (rawImage.enabled ? rawImage.texture.name : "hidden"))
                + (flare == null ? "" : ": flare " + (flare.enabled ? "on" : "off"))
                + (body == null && gameObject.CompareTag("Untagged") ? "" : Format(": at {0}, yaw {1:F1}", gameObject.transform.position, gameObject.transform.eulerAngles.y))
                + (body == null ? "" : Format(", speed {0:F1}", body.velocity.magnitude)));
        }
    }

    private static string Format(string format, params object[] arguments)
    {
        return string.Format(CultureInfo.InvariantCulture, format, arguments);
    }
}
