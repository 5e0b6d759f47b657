namespace SeltaRa.Forms
{
    partial class FormPointSettings
    {
    }
}
