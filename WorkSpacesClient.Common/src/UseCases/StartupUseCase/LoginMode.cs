/*
 * Login modes with fixed integer values that skip 3 and 4.
 */
namespace WorkSpacesClient.Common.UseCases.StartupUseCase;

public enum LoginMode
{
    DisableRememberMe = 0,
    EnableRememberMe = 1,
    SignIn = 2,
    Register = 5,
    Homerun = 6,
    Triple = 7
}
