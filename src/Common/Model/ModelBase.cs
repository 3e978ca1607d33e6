/*
 * Abstract model base that keeps the view passed to its constructor in the public view field.
 */
namespace WhitePixel.Common.Model
{
    /// <summary>
    /// モデルの基底クラス
    /// </summary>
    /// <typeparam name="TView"></typeparam>
    public abstract class ModelBase<TView>
    {
        public TView view;

        public ModelBase(TView pView)
        {
            view = pView;
        }
    }
}
