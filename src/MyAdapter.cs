/*
 * Shows a list of title and message items as RecyclerView rows and reports taps.
 * OnCreateViewHolder inflates a row, wraps it in a ViewHolder that looks up its two TextViews
 * once, and wires the row's click to ItemClick. OnBindViewHolder then fills those TextViews from
 * the item at a given position. Positions raised by ItemClick index the same list the adapter was
 * given.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace CyleLix
{
    public class MyAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Same list instance the caller passed in; both the row count and the row contents come
        /// from it.
        /// </summary>
        private List<titleAndMessage> itemsData;

        public MyAdapter(List<titleAndMessage> itemsData)
        {
            this.itemsData = itemsData;
        }

        public override int ItemCount
        {
            get
            {
                return itemsData.Count;
            }
        }

        public event EventHandler<int> ItemClick;

        //Fills the ViewHolder with the item's texts
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ViewHolder viewHolder = holder as ViewHolder;
            viewHolder.titleTextView.Text = itemsData[position].title;
            viewHolder.messageTextView.Text = itemsData[position].message;
        }

        //Generates the ViewHolder and defines the onclick listener
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemLayoutView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.recycler_view_constraint, null);

            ViewHolder viewHolder = new ViewHolder(itemLayoutView);
            viewHolder.ItemView.Click += (object sender, EventArgs e) =>
            {
                // Read at click time rather than at creation, because a holder is reused for other
                // rows; NoPosition means the row no longer maps to an item, so the click is
                // dropped.
                int adapterPosition = viewHolder.AdapterPosition;
                if (adapterPosition != RecyclerView.NoPosition)
                {
                    ItemClick?.Invoke(this, adapterPosition);
                }
            };
            return viewHolder;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView titleTextView { get; private set; }
            public TextView messageTextView { get; private set; }

            public ViewHolder(View itemView) : base(itemView)
            {
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.recycler_view_constraint_title_text);
                messageTextView = itemView.FindViewById<TextView>(Resource.Id.recycler_view_constraint_message_text);
            }
        }
    }
}
