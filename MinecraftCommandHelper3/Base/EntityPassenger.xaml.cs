/*
 * Window that collects passenger entities. Each Add opens a Summon window owned by this one; when
 * it closes, its result becomes an Entity whose Id is the summoned entity, which is appended to
 * _passengers before the list box is rebuilt. Passenger shows the window modally and wraps the
 * final list as the Passengers of a new Entity. Row indexes in the list box match indexes in
 * _passengers, which Remove relies on.
 */
using System.Collections.Generic;
using System.Windows;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Function.Entity;

namespace MinecraftCommandHelper3.Base
{
    /// <summary>
    /// EntityPassenger.xaml 的交互逻辑：列出乘客实体，每个乘客用召唤窗口设置
    /// </summary>
    public partial class EntityPassenger : MetroWindow
    {
        /// <summary>
        /// Holds passengers in the same order as the rows of PassengerListbox, because
        /// ResultChanged rebuilds the rows from this list.
        /// </summary>
        private readonly List<Entity> _passengers = new List<Entity>();

        public EntityPassenger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开乘客窗口，关闭后返回以所选实体为乘客的实体
        /// </summary>
        /// <returns>Passengers 中为所选实体的实体</returns>
        public static Entity Passenger()
        {
            EntityPassenger passengerBox = new EntityPassenger();
            // ShowDialog blocks until the window closes, so GetResult sees the final list.
            passengerBox.ShowDialog();
            return passengerBox.GetResult();
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns>Passengers 中为所选实体的实体</returns>
        public Entity GetResult()
        {
            // An empty list becomes null, so no empty Passengers list is produced; otherwise the
            // entity holds this same list instance.
            return new Entity
            {
                Passengers = _passengers.Count > 0 ? _passengers : null
            };
        }

        private void ResultChanged()
        {
            // A full rebuild keeps each row index equal to its index in _passengers.
            PassengerListbox.Items.Clear();
            foreach (Entity passenger in _passengers)
            {
                PassengerListbox.Items.Add("{" + FuncEntity.Entity(passenger) + "}");
            }
        }

        private void PassengerAddBtn_Click(object sender, RoutedEventArgs e)
        {
            Command.Summon summonBox = new Command.Summon {Owner = this};
            // Runs whenever the Summon window closes, and adds its result each time without
            // checking how it was closed.
            summonBox.Closed += (o, args) =>
            {
                MinecraftCommandHelper3Core.Other.Base.Summon summon = summonBox.GetResult();
                // Uses the summon's EntityTag object itself when present, or a blank Entity
                // otherwise, and in both cases overwrites its Id with the summoned entity.
                Entity passenger = summon.EntityTag ?? new Entity();
                passenger.Id = summon.Entity;
                _passengers.Add(passenger);
                ResultChanged();
            };
            summonBox.ShowDialog();
        }

        private void PassengerRemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, so nothing is removed.
            if (PassengerListbox.SelectedIndex != -1)
            {
                _passengers.RemoveAt(PassengerListbox.SelectedIndex);
                ResultChanged();
            }
        }

        private void ConfirmBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
