/*
 * Builds a tree of Aspose.Words bookmarks, where each node holds one bookmark, a parent link and a
 * child collection, all assigned by callers through the public properties. Haschildbeginningby
 * walks every descendant, not just direct children, iteratively with a stack, and stops at the
 * first bookmark name starting with the given prefix.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Aspose.Words;

namespace PriceListEditV2
{
    class NoeudSignet
    {
        NoeudSignet _pere;
        Bookmark _signet;
        Collection<NoeudSignet> _fils;

        public Bookmark signet
        {
            get
            {
                return _signet;
            }
            set
            {
                _signet = value;
            }
        }

        public NoeudSignet pere
        {
            get
            {
                return _pere;
            }
            set
            {
                _pere = value;
            }
        }

        public Collection<NoeudSignet> fils
        {
            get
            {
                return _fils;
            }
            set
            {
                _fils = value;
            }
        }

        /// <summary>
        /// A new node is a root with an empty child list, ready for callers to attach children.
        /// </summary>
        public NoeudSignet(Bookmark signetCourant)
        {
            signet = signetCourant;
            pere = null;
            fils = new Collection<NoeudSignet>();
        }

        /// <summary>
        /// The node's own bookmark is never tested, only its descendants, so a leaf always returns
        /// false.
        /// </summary>
        public Boolean Haschildbeginningby(String beginWith)
        {
            Stack<NoeudSignet> pileFils = new Stack<NoeudSignet>();

            foreach (NoeudSignet filsCourant in fils)
            {

                pileFils.Push(filsCourant);

            }

            while (pileFils.Count!=0)
            {
                NoeudSignet noeudCourant = pileFils.Pop();

                // StartsWith with a single string argument compares using the current culture.
                if (noeudCourant.signet.Name.StartsWith(beginWith))
                {
                    return true;
                }

                foreach (NoeudSignet filsCourant in noeudCourant.fils)
                {

                    pileFils.Push(filsCourant);

                }

            }



            return false;
        }

    }
}
