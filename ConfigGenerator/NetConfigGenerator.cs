/// <summary>
/// Defines two enums: three control kinds, and five wizard steps numbered 0 to 4 in listed order.
/// </summary>
public enum ControlType
{
    TextBox,
    ListBox,
    Entity
}

public enum WizardItem
{
    chooseDevice,
    chooseTemplate,
    editTemplate,
    defineVariables,
    ViewOutput
}
