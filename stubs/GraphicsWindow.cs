// Stand-in for the Small Basic runtime library: its window, drawn with Windows Forms.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    public static class GraphicsWindow
    {
        private static Form window;

        /// <summary>Text drawn on the window, kept and painted again as on a canvas.</summary>
        internal static readonly List<(float X, float Y, float Width, string Text)> Drawn = new List<(float X, float Y, float Width, string Text)>();

        internal static Form Window
        {
            get
            {
                if (window == null || window.IsDisposed)
                {
                    Drawn.Clear();
                    window = new Form();
                    window.Paint += (sender, e) =>
                    {
                        foreach (var text in Drawn)
                        {
                            e.Graphics.DrawString(text.Text, window.Font, Brushes.Black, new RectangleF(text.X, text.Y, text.Width, window.ClientSize.Height));
                        }
                    };
                }
                return window;
            }
        }

        /// <summary>
        /// Width and Height have only setters in this stub, while in Small Basic both can also be
        /// read.
        /// </summary>
        public static Primitive Width
        {
            set { Window.ClientSize = new Size((int)value.Number, Window.ClientSize.Height); }
        }

        public static Primitive Height
        {
            set { Window.ClientSize = new Size(Window.ClientSize.Width, (int)value.Number); }
        }

        public static Primitive Title
        {
            set { Window.Text = value.ToString(); }
        }

        public static Primitive CanResize
        {
            set { Window.FormBorderStyle = Primitive.ConvertToBoolean(value) ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        public static void Show() => Window.Show();

        public static void DrawText(Primitive x, Primitive y, Primitive text) => DrawBoundText(x, y, Window.ClientSize.Width, text);

        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text)
        {
            Drawn.Add(((float)x.Number, (float)y.Number, (float)width.Number, text.ToString()));
            Window.Invalidate();
        }
    }

    public static class Controls
    {
        public static event SmallBasicCallback TextTyped;

        public static event SmallBasicCallback ButtonClicked;

        public static Primitive LastTypedTextBox { get; private set; }

        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            var button = Add(new Button { Text = caption.ToString() }, "Button", left, top);
            button.Click += (sender, e) => ButtonClicked?.Invoke();
            return button.Name;
        }

        public static Primitive AddTextBox(Primitive left, Primitive top)
        {
            var textBox = Add(new TextBox(), "TextBox", left, top);
            textBox.TextChanged += (sender, e) =>
            {
                LastTypedTextBox = textBox.Name;
                TextTyped?.Invoke();
            };
            return textBox.Name;
        }

        public static Primitive GetTextBoxText(Primitive textBoxName) => GraphicsWindow.Window.Controls[textBoxName.ToString()].Text;

        private static Control Add(Control control, string kind, Primitive left, Primitive top)
        {
            control.Name = kind + (GraphicsWindow.Window.Controls.Count + 1);
            control.Location = new Point((int)left.Number, (int)top.Number);
            GraphicsWindow.Window.Controls.Add(control);
            return control;
        }

        /// <summary>Lets go of the handlers of a program that has ended.</summary>
        internal static void RemoveHandlers()
        {
            TextTyped = null;
            ButtonClicked = null;
        }
    }

    public static class TextWindow
    {
        /// <summary>Keeps the program running while the graphics window is open.</summary>
        public static void PauseIfVisible() => Application.Run(GraphicsWindow.Window);
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        /// <summary>The stand-in needs nothing set up before a program runs.</summary>
        public static void BeginProgram()
        {
        }

        public static void EndProgram() => Controls.RemoveHandlers();
    }
}
