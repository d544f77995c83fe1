// The base of the kit's symbols (line, font, ...): the size a symbol is drawn at and the measures
// each kind answers, with only the members the symbol files in the build call.
namespace LorlaRel.NDK
{
  public abstract class DRAROVEL_SymbolAbstract : DRAROVEL_BaseObject
  {
    /// <summary>Size the symbol is drawn at (pixels).</summary>
    protected internal double symSize;

    protected internal abstract int getSize();
    protected internal abstract int getRealWidth();
    protected internal abstract int getRealHeight();

    public abstract void Draw(int _x, int _y);
  }
}
