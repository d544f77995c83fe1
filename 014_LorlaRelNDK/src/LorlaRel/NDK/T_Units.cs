// The units record that T_Projcs (LorlaRel.NDK.Project.Transformations.cs) holds beside its projection record;
// no file reads its fields, so it has none.
namespace LorlaRel.NDK
{
  internal struct T_Units
  {
  }
}
