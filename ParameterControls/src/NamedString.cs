/*
 * Mutable pair of a name and a string parameter, used by LabeledTextBox.Data.
 */
namespace ParameterControls
{
    public sealed class NamedString
    {
        public string name { get; set; }
        public string parameter { get; set; }

        public NamedString(string inName, string inParameter)
        {
            name = inName;
            parameter = inParameter;
        }
    }
}
