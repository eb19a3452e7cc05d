/// <summary>
/// Views compared with GameMainBLL.viewModel: Fight is the run itself, the base view.
/// </summary>
public static class E_ViewModel
{
    public const Enum_ViewModel Fight = Enum_ViewModel.Base;
}
