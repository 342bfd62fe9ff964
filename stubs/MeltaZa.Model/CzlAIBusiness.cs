// Stand-in for the SDK of the external AI dish-recognition program (MeltaZa.Model, not served by
// the package registry). The program itself (czlai\tofu.exe on GlobalConstVars.AIData) is a device
// host that is not rebuilt here; nothing in this project calls a member of the SDK object.
namespace MeltaZa.Model
{
    public class CzlAIBusiness
    {
    }
}
