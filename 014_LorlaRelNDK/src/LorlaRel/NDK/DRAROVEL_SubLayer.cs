// A sublayer of a service layer (the layers a WMS offers): its name, caption and whether it is drawn are all
// it holds; its parent draws it.
namespace LorlaRel.NDK
{
  public class DRAROVEL_SubLayer : DRAROVEL_LayerAbstract
  {
  }
}
