// The base of the kit's symbols (line, font, ...): the size a symbol is drawn at and the measures
// each kind answers, with only the members the symbol files in the build call.
namespace LorlaRel.NDK
{
  public abstract class DRAROVEL_SymbolAbstract : DRAROVEL_BaseObject
  {
    /// <summary>Size the symbol is drawn at (pixels).</summary>
    protected internal double symSize;

    /// <summary>The symbol's name; the path of its file for a symbol read from a file.</summary>
    public string Name = "";

    /// <summary>Whether the symbol comes from a file (its name has a file extension).</summary>
    public bool IsFileBased { get { return !__Global.IsStringEmpty(__Global.GetFileExt(Name)); } }

    protected internal abstract int getSize();
    protected internal abstract int getRealWidth();
    protected internal abstract int getRealHeight();

    public abstract void Draw(int _x, int _y);
  }
}
