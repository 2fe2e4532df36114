// Stand-in for the support library's RecyclerView (Xamarin.Android.Support.v7.RecyclerView):
// one holder made and bound for each item, with no scrolling or recycling.
using Android.Content;
using Android.Views;
using System.Collections.Generic;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        public RecyclerView(Context context) : base(context) { }

        public LayoutManager Layout { get; private set; }
        public ItemAnimator Animator { get; private set; }
        public List<ItemDecoration> Decorations { get; } = new List<ItemDecoration>();

        public void SetLayoutManager(LayoutManager layout) => Layout = layout;
        public void SetItemAnimator(ItemAnimator animator) => Animator = animator;
        public void AddItemDecoration(ItemDecoration decor) => Decorations.Add(decor);

        // Each item's view, made and bound through the adapter, is a child of the list.
        public void SetAdapter(Adapter adapter)
        {
            // Every item gets a child at once, even with no layout manager set; the real
            // RecyclerView binds only what its layout manager lays out, and shows nothing without
            // one.
            for (int position = 0; position < adapter.ItemCount; position++)
            {
                ViewHolder holder = adapter.OnCreateViewHolder(this, 0);
                holder.AdapterPosition = position;
                adapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter
        {
            public abstract int ItemCount { get; }
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
        }

        public abstract class ViewHolder
        {
            protected ViewHolder(View itemView) => ItemView = itemView;

            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = NoPosition;
        }

        public abstract class LayoutManager { }

        public abstract class ItemAnimator { }

        public abstract class ItemDecoration { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public class DefaultItemAnimator : RecyclerView.ItemAnimator { }

    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Vertical = 1;

        public DividerItemDecoration(Context context, int orientation) { }
    }
}
