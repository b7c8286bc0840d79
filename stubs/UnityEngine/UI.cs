// Stand-in for the Unity engine's UnityEngine.UI (not the engine): only the members the game's
// scripts call, and the field example/ wires.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        const float lineHeight = 16;

        public string text = "";

        /// <summary>The height the text needs: one line height for each of its lines.</summary>
        public float preferredHeight => text.Split('\n').Length * lineHeight;
    }

    public class InputField : MonoBehaviour
    {
        /// <summary>The Text the field shows what is typed through.</summary>
        public Text textComponent;

        string value = "";

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                textComponent.text = value;
            }
        }

        // A console has one field that always takes the keyboard: focus changes nothing here.
        public void Select() { }

        public void ActivateInputField() { }
    }
}
