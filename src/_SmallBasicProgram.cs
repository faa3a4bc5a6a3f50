/// <summary>
/// Builds a 360 by 360 graphics window with three labeled text boxes and a button, then tabulates
/// the square of x between two bounds with a given step. _Main lays out the controls and hooks two
/// event handlers. забратьзначения copies each box's text into a, b or с as it is typed, and
/// щелчокпокнопке reads those shared fields to draw a table at the window's right side. Values
/// reach the fields only through the typing handler, so a click uses whatever was last typed into
/// each box.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// These are the handles returned by Controls.AddButton and AddTextBox. The typing handler
    /// compares LastTypedTextBox against the three text box handles to tell the boxes apart.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive button_1;
    private static Microsoft.SmallBasic.Library.Primitive text_1;
    private static Microsoft.SmallBasic.Library.Primitive text_2;
    private static Microsoft.SmallBasic.Library.Primitive text_3;
    /// <summary>
    /// a, b and с receive the text of the first, second and third box, and the click handler uses
    /// them as start value, end bound and step.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive a;
    private static Microsoft.SmallBasic.Library.Primitive b;
    private static Microsoft.SmallBasic.Library.Primitive с;
    /// <summary>
    /// x is the value of the current row, and n is x squared rounded to two decimals.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive x;
    /// <summary>
    /// k counts drawn rows and sets each row's height. It is only incremented, never reset, so rows
    /// from a second click start below the rows of the first.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive k;
    private static Microsoft.SmallBasic.Library.Primitive n;
    internal static void _Main()
    {
        // Application startup code
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.Show();
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = ((Microsoft.SmallBasic.Library.Primitive)360d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = ((Microsoft.SmallBasic.Library.Primitive)360d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = ((Microsoft.SmallBasic.Library.Primitive)"Табулирование функции n= x^2 на интервале");
        Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = ((Microsoft.SmallBasic.Library.Primitive)"true");
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)5d), ((Microsoft.SmallBasic.Library.Primitive)"Левая граница"));
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)50d), ((Microsoft.SmallBasic.Library.Primitive)"Правая граница"));
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)100d), ((Microsoft.SmallBasic.Library.Primitive)"Шаг"));
        // Each box sits 20 to 25 pixels below its label: labels are at y 5, 50 and 100, boxes at
        // 25, 75 and 120, and the button at 150.
        button_1 = Microsoft.SmallBasic.Library.Controls.AddButton(((Microsoft.SmallBasic.Library.Primitive)"ок"), ((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)150d));
        text_1 = Microsoft.SmallBasic.Library.Controls.AddTextBox(((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)25d));
        text_2 = Microsoft.SmallBasic.Library.Controls.AddTextBox(((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)75d));
        text_3 = Microsoft.SmallBasic.Library.Controls.AddTextBox(((Microsoft.SmallBasic.Library.Primitive)10d), ((Microsoft.SmallBasic.Library.Primitive)120d));
        // TextTyped fires as text is typed, so each field follows every edit of its box, while a
        // box never typed into leaves its field unset.
        Microsoft.SmallBasic.Library.Controls.TextTyped += new Microsoft.SmallBasic.Library.SmallBasicCallback(забратьзначения);
        Microsoft.SmallBasic.Library.Controls.ButtonClicked += new Microsoft.SmallBasic.Library.SmallBasicCallback(щелчокпокнопке);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    internal static void забратьзначения()
    {
        // Only the box that raised the event is read, and the other two fields keep their earlier
        // values.
        if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastTypedTextBox == text_1)))
        {
            a = Microsoft.SmallBasic.Library.Controls.GetTextBoxText(text_1);
        }
        else if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastTypedTextBox == text_2)))
        {
            b = Microsoft.SmallBasic.Library.Controls.GetTextBoxText(text_2);
        }
        else if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Controls.LastTypedTextBox == text_3)))
        {
            с = Microsoft.SmallBasic.Library.Controls.GetTextBoxText(text_3);
        }
    }
    internal static void щелчокпокнопке()
    {
        // The header rules and column titles take up y 1 to 25. The x column starts at 255 and the
        // n column at 320, with bars at 230, 290 and 350 separating them.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)230d), ((Microsoft.SmallBasic.Library.Primitive)1d), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"________________"));
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)255d), ((Microsoft.SmallBasic.Library.Primitive)15d), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"x"));
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)310d), ((Microsoft.SmallBasic.Library.Primitive)15d), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"n=x^2"));
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)230d), ((Microsoft.SmallBasic.Library.Primitive)25d), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"________________"));
        // Starts from the left bound as last typed. b is only compared, never changed.
        x = a;
        while (true)
        {
            // Loop test depends on the sign of the step: a negative step runs while x stays at or
            // above b, a zero or positive step while x stays at or below b. Both bounds are
            // inclusive, so a=1, b=2, c=0.5 gives rows for 1, 1.5 and 2. A zero step never moves
            // x, so it draws the row for a once and stops below.
            if (((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((с < ((Microsoft.SmallBasic.Library.Primitive)0d))) && !(Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x >= b)))) || (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((с >= ((Microsoft.SmallBasic.Library.Primitive)0d))) && !(Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((x <= b)))))) break;
            // k is incremented before drawing, so the first row of the first click sits at y 35 +
            // 20*1 = 55, just under the header rule at 25.
            k += ((Microsoft.SmallBasic.Library.Primitive)1d);
            n = Microsoft.SmallBasic.Library.Math.Power(x, ((Microsoft.SmallBasic.Library.Primitive)2d));
            // Rounds to two decimals: x = 1.234 gives 1.522756, times 100 is 152.2756, which
            // rounds to 152 and divides back to 1.52.
            n = Microsoft.SmallBasic.Library.Math.Round((n * ((Microsoft.SmallBasic.Library.Primitive)100d))) / ((Microsoft.SmallBasic.Library.Primitive)100d);
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)230d), (((Microsoft.SmallBasic.Library.Primitive)35d) + (((Microsoft.SmallBasic.Library.Primitive)20d) * k)), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"|"));
            // x itself is drawn as it stands, without rounding.
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)255d), (((Microsoft.SmallBasic.Library.Primitive)35d) + (((Microsoft.SmallBasic.Library.Primitive)20d) * k)), ((Microsoft.SmallBasic.Library.Primitive)135d), x);
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)290d), (((Microsoft.SmallBasic.Library.Primitive)35d) + (((Microsoft.SmallBasic.Library.Primitive)20d) * k)), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"|"));
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)320d), (((Microsoft.SmallBasic.Library.Primitive)35d) + (((Microsoft.SmallBasic.Library.Primitive)20d) * k)), ((Microsoft.SmallBasic.Library.Primitive)135d), n);
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)350d), (((Microsoft.SmallBasic.Library.Primitive)35d) + (((Microsoft.SmallBasic.Library.Primitive)20d) * k)), ((Microsoft.SmallBasic.Library.Primitive)135d), ((Microsoft.SmallBasic.Library.Primitive)"|"));
            // Only a nonzero step reaches the increment. Without this exit, a zero step would
            // redraw the same row at ever lower positions without end.
            if (!(Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((с < ((Microsoft.SmallBasic.Library.Primitive)0d))) || Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((с > ((Microsoft.SmallBasic.Library.Primitive)0d))))) break;
            // With a=1, b=2 and с=0.5, x becomes 1.5, then 2, then 2.5, and the test at the top of
            // the loop ends it at 2.5.
            x += с;
        }
    }
}
